' Privacy level of the Internet zone: Medium
Set shell = CreateObject("WScript.Shell")
shell.RegWrite "HKCU\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\3\1A10", 1, "REG_DWORD"
