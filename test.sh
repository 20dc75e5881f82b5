#!/usr/bin/env bash
# The test command: setup.sh, then the tests under Xvfb with a window manager (openbox), so that the
# window can be minimized and restored as on a desktop.
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
MONO_IOMAP=all xvfb-run -a sh -c 'openbox >/dev/null 2>&1 & dotnet test --no-build VALRALINComanda.slnx'
