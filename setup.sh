#!/usr/bin/env bash
# Installs what the site needs on this machine (as root, idempotent): Mono's FastCGI host, nginx,
# and the mail stand-in's host name and certificate.
set -euo pipefail
cd "$(dirname "$0")"
packages="mono-complete mono-fastcgi-server4 nginx-light ca-certificates-mono openssl"
if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
bash stubs/Smtp/setup.sh
