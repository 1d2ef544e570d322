#!/usr/bin/env bash
# Builds the user32 stand-in (libuser32.so) into the folder given (the agent's output folder).
set -euo pipefail
destino=${1:?carpeta de salida}
aqui=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$destino"
cc -shared -fPIC -O2 -Wall -o "$destino/libuser32.so" "$aqui/user32.c" -lX11 -ldl -lpthread
