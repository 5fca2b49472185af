#!/usr/bin/env bash
# Builds everything and runs the tests under Mono, on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/HistoryData.Tests
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/HistoryData.Tests/bin/Debug/net48/HistoryData.Tests.dll
