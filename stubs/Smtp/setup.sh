#!/bin/bash
# Stand-in for the mail server (smtp.office365.com), only for running this site here.
# One-time machine setup for the mail stand-in (run as root; safe to run again):
#  - points smtp.office365.com at 127.0.0.1 in /etc/hosts
#  - makes a self-signed certificate for smtp.office365.com in /var/lib/smtp-stub (once a machine,
#    shared by every checkout, so that the machine trusts one certificate for that name)
#  - makes the system and Mono trust that certificate
set -euo pipefail

certdir=/var/lib/smtp-stub
name=smtp.office365.com

if ! grep -qE "^127\.0\.0\.1[[:space:]]+$name([[:space:]]|\$)" /etc/hosts; then
    echo "127.0.0.1 $name" >> /etc/hosts
    echo "added $name to /etc/hosts"
fi

if [ ! -f "$certdir/smtp.pfx" ]; then
    mkdir -p "$certdir"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 \
        -keyout "$certdir/smtp.key" -out "$certdir/smtp.crt" \
        -subj "/CN=$name" -addext "subjectAltName=DNS:$name" 2>/dev/null
    # 3DES/SHA1 PFX: read by .NET 10 and by Mono alike. Password: stub
    openssl pkcs12 -export -in "$certdir/smtp.crt" -inkey "$certdir/smtp.key" \
        -out "$certdir/smtp.pfx" -passout pass:stub \
        -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
    echo "made $certdir/smtp.pfx"
fi

trusted=/usr/local/share/ca-certificates/smtp-stub.crt
if ! cmp -s "$certdir/smtp.crt" "$trusted"; then
    cp "$certdir/smtp.crt" "$trusted"
    # Mono picks a trusted certificate by its name: drop the ones an earlier certificate left.
    for old in /usr/share/.mono/certs/Trust/* /usr/share/.mono/new-certs/Trust/*; do
        if { openssl x509 -inform der -in "$old" -noout -subject 2>/dev/null ||
             openssl x509 -in "$old" -noout -subject 2>/dev/null; } | grep -q "CN = $name\$"; then
            rm -f "$old"
        fi
    done
    update-ca-certificates   # Debian's ca-certificates-mono hook copies it into Mono's store
    # If that hook is missing, sync Mono's store directly.
    if command -v cert-sync >/dev/null && [ ! -x /etc/ca-certificates/update.d/mono-keystore ]; then
        cert-sync /etc/ssl/certs/ca-certificates.crt
    fi
fi
echo "mail stand-in setup done"
