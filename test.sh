#!/bin/bash
# Builds the client, the stand-ins and the tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/msgSystem.Tests
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/msgSystem.Tests/bin/Debug/net48/msgSystem.Tests.dll -noshadow
