#!/bin/bash
# Builds the whole suite and runs all tests under Mono with the stand-ins up; ends with "N passed, N failed".
cd "$(dirname "$0")/.."
set -o pipefail
dotnet build Dochazka.slnx -v q -nologo 2>&1 | grep -E "error|Build succeeded|Warn.*[1-9]+ Error" ; [ ${PIPESTATUS[0]} -eq 0 ] || { echo "0 passed, 1 failed"; exit 1; }
source scripts/env.sh
bash scripts/services.sh up
[ -n "$KEEP_SERVICES" ] || trap "bash scripts/services.sh down" EXIT
rm -f out/test-results.xml
(cd tests/bin && timeout 4000 mono xunit.console.exe Tests.dll -noappdomain -parallel none -xml ../../out/test-results.xml) | tee /tmp/xunit-out.txt
rc=${PIPESTATUS[0]}
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    a = ET.parse("out/test-results.xml").getroot().find("assembly")
    print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {int(a.get('skipped'))} skipped")
except Exception:
    print("0 passed, 1 failed (the test run did not finish)")
PY
exit $rc
