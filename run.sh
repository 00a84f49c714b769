#!/usr/bin/env bash
# Builds and tests, or builds and starts, WebLinkCSI under Mono: ./run.sh test | ./run.sh start
set -e
cd "$(dirname "$0")"
# Windows sets both for every program and ClsWebLinkCSIMain reads them; set them here when unset
export COMPUTERNAME="${COMPUTERNAME:-$(hostname)}"
export PROCESSOR_REVISION="${PROCESSOR_REVISION:-$(grep -m1 -E '^(model name|CPU part)' /proc/cpuinfo | cut -d: -f2)}"
case "$1" in
  test) # A display of their own: Xvfb picks a free number and prints it once it takes connections
        exec 3< <(exec Xvfb -displayfd 1 -nolisten tcp -screen 0 1024x768x24)
        trap "kill $! 2>/dev/null" EXIT
        read -r intDisplay <&3
        DISPLAY=":$intDisplay" dotnet test tests/WebLinkCSI.Tests --blame-hang-timeout 60s --blame-hang-dump-type none ;;
  start) dotnet build src -c Release --nologo -v q
         # The exe's folder is the working directory, so WebLinkCSI.ini lands beside the exe
         cd src/bin/Release/net48 && exec mono WebLinkCSI.exe ;;
  *) echo "usage: $0 test | start" >&2; exit 2 ;;
esac
