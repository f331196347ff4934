#!/bin/sh
# ./run.sh test: builds and runs the tests. ./run.sh [server]: builds and starts the program
# (with "server", the storage servers screen). Both start the database stand-in first and put
# the Windows stand-ins (stubs/windows) first on PATH.
set -e
here=$(cd "$(dirname "$0")" && pwd)
"$here/stubs/setup-db.sh"
export PATH="$here/stubs/windows:$PATH" MONO_IOMAP=all
if [ "$1" = test ]; then
    dotnet build "$here/tests" -v q -nologo
    out="$here/tests/bin/Debug/net48"
    # ExecuteCommand starts cmd.exe in C:\, a folder of the working folder (xunit's is the tests' own).
    mkdir -p "$out/C:\\"
    # A window manager makes the screen under test the active window, as a user's desktop does.
    exec xvfb-run -a sh -c 'matchbox-window-manager -use_titlebar no & sleep 1; exec mono "$0" "$1" -parallel none -noshadow' \
        "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" "$out/AttachFile.Tests.dll"
fi
dotnet build "$here/src" -v q -nologo
work="${ATTACHFILE_WORK:-$HOME/AttachFile}"
mkdir -p "$work/C:\\"
cd "$work"
[ -n "$DISPLAY" ] || exec xvfb-run -a mono "$here/src/bin/Debug/net48/AttachFile.exe" "$@"
exec mono "$here/src/bin/Debug/net48/AttachFile.exe" "$@"
