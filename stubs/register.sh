#!/bin/sh
# Registers stubs/steam as SteamExe in Mono's registry for the current $HOME.
dir="$HOME/.mono/registry/CurrentUser/software/valve/steam"
mkdir -p "$dir"
echo "<values><value name=\"SteamExe\" type=\"string\">$(cd "$(dirname "$0")" && pwd)/steam</value></values>" > "$dir/values.xml"
