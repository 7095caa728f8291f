#!/usr/bin/env bash
# Builds the whole solution and runs every test assembly under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build LanmeZo.sln -c Release -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
tests=(tests/bin/*.Tests.dll)
status=0
timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "${tests[@]}" -noappdomain -parallel none -xml tests/bin/results.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('tests/bin/results.xml').getroot().findall('assembly')
n = lambda k: sum(int(x.get(k, 0)) for x in a)
print(f"{n('passed')} passed, {n('failed') + n('errors')} failed, {n('skipped')} skipped")
PY
exit $status
