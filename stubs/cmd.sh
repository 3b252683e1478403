#!/bin/sh
# Stand-in for cmd.exe running whoami.exe /user /fo csv (Windows only), which MailCheck.GetKey
# starts through %ComSpec%: prints whoami's CSV for the user running it, with a SID-like id made
# from that user's uid. Point ComSpec at this file.
echo '"User Name","SID"'
printf '"%s\\%s","S-1-5-21-%s"\n' "$(uname -n)" "$(id -un)" "$(id -u)"
