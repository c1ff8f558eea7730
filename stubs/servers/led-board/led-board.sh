#!/usr/bin/env bash
# Stand-in for the LED board (TabVelmeTra.TabelloneChina opens "COM"+n with System.IO.Ports; Mono opens that name
# as a path relative to the program's working directory). Makes a pseudo-terminal with the link COM<n> in DIR
# (default: the current directory) and shows every frame the program writes to it as hex (socat -x, on stderr);
# with FILE the raw bytes are also appended there. Needs Debian's socat; builds ptysig.so (gcc) next to this
# script, which the program must be started with (LD_PRELOAD) so that Mono's SerialPort opens a pty.
# Usage: led-board.sh N [DIR] [FILE]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
n="${1:?usage: led-board.sh N [DIR] [FILE]}"; dir="${2:-$PWD}"; out="${3:-/dev/null}"
[ -f "$here/ptysig.so" ] || gcc -shared -fPIC -o "$here/ptysig.so" "$here/ptysig.c" -ldl
echo "LED board on $dir/COM$n; start the program with LD_PRELOAD=$here/ptysig.so" >&2
exec socat -u -x "pty,link=$dir/COM$n,raw,echo=0" "OPEN:$out,creat,append"
