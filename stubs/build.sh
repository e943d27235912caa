#!/usr/bin/env bash
# Builds the stand-ins of stubs/ (see README). Called by the README's test command.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p out
gcc -shared -fPIC -o out/libmsi.so msi.c
mcs -nologo -r:System.Configuration.Install -out:out/installutil.exe installutil.cs
