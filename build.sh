#!/usr/bin/env bash
# Builds renraVo, the stand-ins in stubs/, the example and the tests, then runs the tests under
# Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build example/example.csproj
dotnet build tests/renraVo.Tests.csproj
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
set +e
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/renraVo.Tests.dll -parallel none -noshadow | tee tests/bin/results.txt
result=${PIPESTATUS[0]}
set -e
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' tests/bin/results.txt | { read -r total errors failed; echo "tests: $((total - errors - failed)) passed, $((errors + failed)) failed"; }
exit "$result"
