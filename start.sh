#!/bin/bash
# Starts FrontEndV1_4 on the current X display, building it first when it isn't built yet.
set -e
export LANG=en_US.UTF-8
cd "$(dirname "$0")"
bin=src/bin/Debug/net48
[ -f $bin/FrontEndV1_4.exe ] || dotnet build FrontEndV1_4.sln -nologo -v:q
cd $bin
# Form1 starts Validation.exe by name: Mono looks for it on the PATH, so the program's folder goes there.
export PATH="$PWD:$PATH"
# The DataCap listener's folder (cDataCap_64Bit): the copy lands in the folder named with backslashes,
# and Mono starts it through the same path with slashes, so both names lead to one folder.
mkdir -p 'C:\ProgramData\RealTimePOS' C:/ProgramData && ln -sfn '../../C:\ProgramData\RealTimePOS' C:/ProgramData/RealTimePOS
exec mono FrontEndV1_4.exe
