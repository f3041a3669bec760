#!/bin/bash
# Starts FrontEndV1_4 on the current X display, building it first when it isn't built yet.
set -e
export LANG=en_US.UTF-8
cd "$(dirname "$0")"
bin=src/bin/Debug/net48
[ -f $bin/FrontEndV1_4.exe ] || dotnet build FrontEndV1_4.sln -nologo -v:q
cd $bin
# The log folder Form1_Load cleans (cCompany.logFilePath): on Linux one relative folder name, made as an installer would.
mkdir -p 'C:\ProgramData\DaldaRix\Logs\HeadOfficev1_4\'
exec mono FrontEndV1_4.exe
