#!/bin/bash
# Builds the solution, starts the SQL Server stand-in with db/ loaded, and runs the xunit tests under Mono.
# Ends with the line "N passed, N failed".
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Enterprise.sln -nologo -v q || exit 1
if [ -f stubs/SqlServer/start.sh ]; then bash stubs/SqlServer/start.sh ${TEST_SQL_PORT:-1433} || exit 1; fi
RUNNER="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
XML=/tmp/enterprise-tests-${TEST_SQL_PORT:-1433}.xml
rm -f $XML
xvfb-run -a mono "$RUNNER" tests/bin/Debug/net48/Enterprise.Tests.dll -noappdomain -xml $XML "$@"
python3 - $XML <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    p, f = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))
except Exception:
    p, f = 0, 1
print("%d passed, %d failed" % (p, f))
sys.exit(1 if f else 0)
PY
