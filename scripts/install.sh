#!/bin/bash
# Installs what the suite needs to build, run and test here (Debian; safe to run twice).
set -e
pkgs="mono-complete xvfb x11-utils xdotool imagemagick locales postgresql dovecot-pop3d dovecot-imapd"
missing=$(for p in $pkgs; do dpkg -s $p >/dev/null 2>&1 || echo $p; done)
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
if ! locale -a 2>/dev/null | grep -qi '^cs_CZ.utf8$'; then
  sed -i 's/^# *cs_CZ.UTF-8 UTF-8/cs_CZ.UTF-8 UTF-8/' /etc/locale.gen
  grep -q '^cs_CZ.UTF-8 UTF-8' /etc/locale.gen || echo 'cs_CZ.UTF-8 UTF-8' >> /etc/locale.gen
  locale-gen >/dev/null
fi
command -v dotnet >/dev/null || { echo "the .NET SDK (dotnet) is needed to build"; exit 1; }
