#!/usr/bin/env bash
# Installs what is missing (Debian mono-devel, xvfb, libgdiplus; NuGet packages on restore), builds the library,
# the stand-ins, the example and the tests, and runs the tests under Xvfb and Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! dpkg -s mono-devel xvfb xauth libgdiplus >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth libgdiplus >/dev/null
fi
dotnet build tests/Gardadex.SerialBus.Controls.Tests.csproj -nologo -v q -clp:ErrorsOnly
dotnet build example/Example.csproj -nologo -v q -clp:ErrorsOnly
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/Gardadex.SerialBus.Controls.Tests.dll -parallel none
