#!/usr/bin/env bash
# Builds every project with the dotnet SDK and runs the xunit tests under Mono (and Xvfb where there is no display).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build FrmWMS.slnx -c Debug -nologo -v q
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
XVFB=""
[ -z "$DISPLAY" ] && XVFB="xvfb-run -a"
$XVFB mono "$RUNNER" tests/FrmWMS.Tests/bin/Debug/net48/FrmWMS.Tests.dll -noshadow -parallel none "$@"
