#!/bin/bash
# Builds everything and runs the xunit tests under Mono on a virtual X display.
# Needs (Debian): mono-complete xvfb xauth postgresql, with PostgreSQL running on 127.0.0.1
# and the user postgres/postgres (see .ci/run).
set -e
export LANG=en_US.UTF-8
cd "$(dirname "$0")/.."
dotnet build FrontEndV1_4.sln -nologo -v:q
pkgs=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$pkgs/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
out=tests/FrontEndV1_4.Tests/bin/Debug/net48
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "$out/FrontEndV1_4.Tests.dll" -noshadow -parallel none -xml "$out/results.xml"
rc=$?
set -e
export LANG=en_US.UTF-8
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $rc
