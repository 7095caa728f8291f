#!/usr/bin/env bash
# Builds the whole solution and runs every test assembly under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build LanmeZo.sln -c Release -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
tests=(tests/bin/*.Tests.dll)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "${tests[@]}" -noappdomain -parallel none
