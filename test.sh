#!/bin/sh
# Builds, then runs each job under Mono with a fresh HOME and stdin from /dev/null.
cd "$(dirname "$0")" && dotnet build -v q || exit 1
pass=0 fail=0
run() { mono bin/Debug/net48/CrudeModStarter.exe "$@" </dev/null 2>&1; }
check() { if echo "$out" | grep -qx -- "$2" && ! echo "$out" | grep -q Exception; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; echo "$out"; fi; }
HOME=$(mktemp -d); export HOME
out=$(run); check "no key" "Could not find STEAM!"
HOME=$(mktemp -d); mkdir -p "$HOME/.mono/registry/CurrentUser/software/valve/steam"
out=$(run); check "no SteamExe value" "Could not find STEAM!"
HOME=$(mktemp -d); stubs/register.sh
out=$(run -dev -x); check "launch" "steam \[-applaunch\] \[56400\] \[-modname\] \[LSRU\] \[-dev\] \[-x\]"
out=$(run -dir "My Games"); check "option with a space" "steam .* \[-dir\] \[My Games\]"
echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
