#!/usr/bin/env bash
# Fills the program's data folder (DataDirectory: CommonApplicationData/EvdaDex, which Mono puts at
# /usr/share/EvdaDex) from a build: Database\database.ssh, the two version files and an empty Projects
# folder. Files the program has since updated (newer than the build's) are kept.
# t_database opens DataDirectory + "Database\database.ssh": Mono with MONO_IOMAP=all maps that to Database/database.ssh,
# without it the name is taken literally, so the literal name is a link to the real file.
set -euo pipefail
cd "$(dirname "$0")"
dir="${1:-/usr/share/EvdaDex}"
mkdir -p "$dir/Projects" "$dir/Database"
cp -u bin/Database/database.ssh "$dir/Database/database.ssh"
ln -sfn Database/database.ssh "$dir/Database\\database.ssh"
cp -u Database/data/ApplicationVersionInfo.xml Database/data/DatabaseVersionInfo.xml "$dir/"
