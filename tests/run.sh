#!/usr/bin/env bash
# Builds the solution and runs every test under Mono (xunit.runner.console's net48 runner) inside Xvfb.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build IMHandler.sln -v q -nologo || exit 1
export MONO_IOMAP=all PATH="$PWD/stubs:$PATH"
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)"
cd tests/bin/Debug/net48 && xvfb-run -a mono "$runner" IMHandler.Tests.dll -parallel none "$@"
