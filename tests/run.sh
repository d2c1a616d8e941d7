#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono on a virtual X display.
set -e
cd "$(dirname "$0")/.."
dotnet build PlaylistTools.slnx
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
# MainForm keeps its settings under the user's local application data folder: give the tests their own.
export XDG_DATA_HOME=$(mktemp -d)
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/PlaylistTools.Tests/bin/Debug/net48/PlaylistTools.Tests.dll "$@"
