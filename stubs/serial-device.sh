#!/usr/bin/env bash
# Stand-in for the serial device at the far end of the cable: a socat pseudo-terminal pair, the
# program's end and the device's end, with stubs/ptyioctl.c preloaded so that Mono can open a pty.
# Usage: stubs/serial-device.sh COMMAND [ARGS...]  (runs COMMAND, then stops socat)
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
dir=$(mktemp -d "${TMPDIR:-/tmp}/uart.XXXXXX")
gcc -shared -fPIC -O2 -o "$dir/ptyioctl.so" "$stubs/ptyioctl.c" -ldl

export UART_PORT="$dir/program" UART_DEVICE="$dir/device"
socat pty,raw,echo=0,link="$UART_PORT" pty,raw,echo=0,link="$UART_DEVICE" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null; wait $socat_pid 2>/dev/null || true; rm -rf "$dir"' EXIT
for _ in $(seq 50); do
    [ -e "$UART_PORT" ] && [ -e "$UART_DEVICE" ] && break
    sleep 0.1
done
echo "program end (type into the COMポート box): $UART_PORT"
echo "device end (cat it to see what is sent; printf 'text\\r' > it to answer): $UART_DEVICE"

LD_PRELOAD="$dir/ptyioctl.so${LD_PRELOAD:+:$LD_PRELOAD}" "$@"
