#!/usr/bin/env bash
# One command on a clean checkout, as root: installs what this machine lacks (Debian's mono and Xvfb),
# builds every part into bin/ and runs the tests under Mono and Xvfb. Prints "N passed, N failed" last.
set -euo pipefail
cd "$(dirname "$0")"

need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
command -v gcc >/dev/null || need="$need gcc"
command -v cabextract >/dev/null || need="$need cabextract"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
mkdir -p bin && gcc -shared -fPIC -O2 -o bin/libwin32stub.so stubs/win32.c -lgdiplus

dotnet build EvdaDex.sln -nologo -v q

packages=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
export MONO_IOMAP=all
export PATH="$PWD/stubs/path:$PATH"
set +e
: > bin/tests.log
for tests in bin/*.Tests.dll; do
  # One runner per assembly, so that a crash of one is counted as a failure and the rest still run.
  xvfb-run -a mono "$runner" "$tests" -noshadow -parallel none > bin/one.log 2>&1
  code=$?
  tee -a bin/tests.log < bin/one.log
  grep -q "Total: " bin/one.log || [ $code -eq 0 ] || echo "   $tests  Total: 1, Errors: 1, Failed: 0, Skipped: 0 (runner exit $code)" | tee -a bin/tests.log
done
set -e
awk '/Total: /{gsub(",",""); for(i=1;i<=NF;i++){if($i=="Total:")t+=$(i+1); if($i=="Errors:")e+=$(i+1); if($i=="Failed:")f+=$(i+1); if($i=="Skipped:")s+=$(i+1)}}
     END{printf "%d passed, %d failed\n", t-f-e-s, f+e; exit (t>0 && f+e==0) ? 0 : 1}' bin/tests.log
