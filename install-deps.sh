#!/usr/bin/env bash
# Installs the Debian packages that build, test and run the program (as root).
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-complete xvfb libgdiplus fonts-liberation2 fonts-arphic-gbsn00lp poppler-utils
