#!/usr/bin/env bash
# Builds every project with the dotnet SDK and runs the xunit tests under Mono (and Xvfb where there is no display).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build FrmWMS.slnx -c Debug -nologo -v q
OUT=tests/FrmWMS.Tests/bin/Debug/net48
# The runner goes beside the tests, so that the program's folder is theirs (db/, resources' assemblies).
cp -n "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* "$OUT"/
export MONO_IOMAP=all
XVFB=""
[ -z "$DISPLAY" ] && XVFB="xvfb-run -a"
$XVFB mono "$OUT/xunit.console.exe" "$OUT/FrmWMS.Tests.dll" -noshadow -appdomains denied -parallel none "$@"
