#!/usr/bin/env bash
# Builds everything (C# projects and the native stand-ins of stubs/) and runs the xunit tests under Mono.
set -eu
cd "$(dirname "$0")"
dotnet build PS4840x.slnx -nologo -v quiet
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  trap 'kill $!' EXIT
  export DISPLAY=:97
  sleep 1
fi
# Settings files go to a scratch folder, not to the user's own.
export MONO_IOMAP=all XDG_CONFIG_HOME="$(mktemp -d)"
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow
