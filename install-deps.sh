#!/usr/bin/env bash
# Installs what a new machine lacks to build and run the client: Mono (runs the net48
# assemblies), Xvfb (a display for the windows) and libgdiplus (System.Drawing under Mono).
set -e
need=()
command -v mono >/dev/null 2>&1 || need+=(mono-devel)
command -v xvfb-run >/dev/null 2>&1 || need+=(xvfb xauth)
ls /usr/lib/libgdiplus.so* /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}"
fi
