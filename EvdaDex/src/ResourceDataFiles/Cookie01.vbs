' Privacy level of the Internet zone: Accept All Cookies
Set shell = CreateObject("WScript.Shell")
shell.RegWrite "HKCU\Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\3\1A10", 0, "REG_DWORD"
