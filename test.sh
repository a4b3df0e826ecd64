#!/usr/bin/env bash
# Builds, then runs the real ModuleBuriedManage.exe under Mono, each case in a fresh folder and registry.
cd "$(dirname "$0")"
dotnet build stubs/NetPowerZip -o bin -v q && dotnet build src/app/ModuleBuriedManage -o bin -v q || exit 1
export LC_ALL=C.UTF-8 B=$PWD/bin pass=0 fail=0
M="mono $B/ModuleBuriedManage.exe"
Z="mono $B/NetPowerZip.exe"
t() { # name, expected output and analysis.log, commands
  cd "$(mktemp -d)" && export MONO_REGISTRY_PATH=$PWD/reg
  got=$(eval "$3"; cat analysis.log 2>/dev/null)
  if [ "$got" = "$2" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $got"; fi
}
t job "已发送Install事件
windows.netpower.unzip 3.2.1 BR_Software Install" "$Z; $M Install"
t no-argument "" "$Z; $M"
t not-installed "" "$M Install"
t bad-channel "" "mkdir zip; cp $B/NetPowerZip.exe zip; echo '<configuration><appSettings><add key=\"PackageChannel\" value=\"Nope\"/></appSettings></configuration>' >zip/NetPowerZip.exe.config; mono zip/NetPowerZip.exe; $M Install"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
