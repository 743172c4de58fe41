#!/usr/bin/env bash
# Builds the solution, then runs ExistPPS.exe under Mono against package lists and checks its exit code.
set -u
cd "$(dirname "$0")/.."
dotnet build Program.slnx -v q --nologo -clp:ErrorsOnly || exit 1
exe=ExistPPS/bin/Debug/net48/ExistPPS.exe
list=$(mktemp)
sid=S-1-22-1-$(id -u)
passed=0 failed=0

check() { # name, expected exit code, package list path
  PACKAGE_LIST=$3 mono "$exe"
  if [ $? -eq "$2" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi
}

printf '%s\tlorvolincorporation.LORVOLINPCSETTINGSUTILITY\tCN=9B36AE68-0F6B-48F1-B105-3CD60828611F\n' "$sid" > "$list"
check "installed, name in another case" 1 "$list"
printf '%s\tLorvolinCorporation.LorvolinPCSettingsUtility\tCN=Other\n' "$sid" > "$list"
check "same name, other publisher" 0 "$list"
check "package list that can't be read" 255 "$list.missing"

rm -f "$list"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
