#!/usr/bin/env bash
# Builds and starts スクリーンアルバム under Mono: bash start.sh [album.iad]
# The user32 stand-in (stubs/user32) is built and put on the library path. Mono is
# copied under the program's name, so that a second start finds the first copy by
# process name as on Windows (ProcessControl.ShowPrevProcess).
set -e
top=$(cd "$(dirname "$0")" && pwd)
make -s -C "$top/stubs/user32"
dotnet build "$top/ClipBoardImageSever/ClipBoardImageSever.csproj" -c Release -v q -nologo >&2
out="$top/ClipBoardImageSever/bin/Release/net48"
mono=$(readlink -f "$(command -v mono)")
cmp -s "$mono" "$out/ClipBoardImageSever" || cp -f "$mono" "$out/ClipBoardImageSever"
# The forms were laid out for a Japanese system font: let fontconfig prefer one.
export FC_LANG="${FC_LANG:-ja}"
LD_LIBRARY_PATH="$top/stubs/user32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" exec "$out/ClipBoardImageSever" "$out/ClipBoardImageSever.exe" "$@"
