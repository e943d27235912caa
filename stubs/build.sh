#!/usr/bin/env bash
# Builds the stand-ins of stubs/ (see README). Called by the README's test command.
set -euo pipefail
cd "$(dirname "$0")"
