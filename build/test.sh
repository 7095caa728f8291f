#!/usr/bin/env bash
# Builds the whole solution and runs each test assembly in its own Mono process inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build LanmeZo.sln -c Release -nologo -v q
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
status=0
for dll in tests/bin/*.Tests.dll; do
  # A fresh HOME each: Mono's file dialog keeps its last folder there, which an earlier run deleted.
  HOME=$(mktemp -d) timeout 1200 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "$dll" -noappdomain -parallel none -xml "${dll%.dll}.xml" || status=1
done
python3 - <<'PY'
import glob, xml.etree.ElementTree as ET
a = [x for f in glob.glob('tests/bin/*.Tests.xml') for x in ET.parse(f).getroot().findall('assembly')]
n = lambda k: sum(int(x.get(k, 0)) for x in a)
print(f"{n('passed')} passed, {n('failed') + n('errors')} failed, {n('skipped')} skipped")
PY
exit $status
