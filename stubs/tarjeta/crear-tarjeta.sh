#!/usr/bin/env bash
# STAND-IN: a software smart card (softhsm2) in place of the subscriber's card and its middleware.
# Makes, in ${TARJETA_DIR:-/tmp/tarjeta-evvelin}:
#   ca.pem / ca.key            test CA (the stand-in services trust it too)
#   autenticacion.pem, firma.pem  the subscriber's certificates (PEM), issued by the test CA
#   softhsm2.conf              export SOFTHSM2_CONF to it before loading /usr/lib/softhsm/libsofthsm2.so
#   tokens/                    the token EVVELIN (user PIN 1234, SO PIN 12345678) holding both
#                              certificates with their private and public keys; certificate and keys
#                              share a label, as ObtenedorDeLLaves.cs looks the key up by the label
#                              of the signing certificate.
# The signing certificate carries the certificate policy 2.16.188.1.1.1.1.2 that ObtenedorDeLLaves.cs
# looks for. The CA is also added to Mono's current-user Root store (what InstaladorDeCertificados does
# with the certificates the services hand out), so the agent takes the card as trusted.
# Idempotent: when the token and the files are there it does nothing. TARJETA_REHACER=1 makes the
# token again (the CA is kept).
set -euo pipefail

DIR="${TARJETA_DIR:-/tmp/tarjeta-evvelin}"
MODULO=/usr/lib/softhsm/libsofthsm2.so
PIN=1234
SO_PIN=12345678
ETIQUETA=EVVELIN
export SOFTHSM2_CONF="$DIR/softhsm2.conf"

mkdir -p "$DIR/tokens"
cat > "$SOFTHSM2_CONF" <<EOF
directories.tokendir = $DIR/tokens/
objectstore.backend = file
log.level = ERROR
slots.removable = true
slots.mechanisms = ALL
library.reset_on_fork = false
EOF

hay_token() { softhsm2-util --show-slots 2>/dev/null | grep -q "Label:[[:space:]]*$ETIQUETA[[:space:]]*$"; }

if [ "${TARJETA_REHACER:-0}" != 1 ] && hay_token \
   && [ -s "$DIR/ca.pem" ] && [ -s "$DIR/firma.pem" ] && [ -s "$DIR/autenticacion.pem" ]; then
  echo "tarjeta: ya existe en $DIR"
  exit 0
fi

cd "$DIR"
rm -rf tokens/* firma.* autenticacion.*

# Test CA (kept between runs so that what already trusts it stays valid).
if [ ! -s ca.key ] || [ ! -s ca.pem ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.pem -days 3650 -sha256 \
    -subj "/C=CR/O=EVVELIN PRUEBAS/CN=CA EVVELIN DE PRUEBAS" \
    -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
fi

SUJETO="/serialNumber=CPF-01-0101-0101/SN=PEREZ MORA/GN=ANA/C=CR/O=PERSONA FISICA/OU=CIUDADANO"
serie=$(( $(date +%s) ))

# emita <nombre> <CN> <extensiones>
emita() {
  local n=$1 cn=$2 ext=$3
  openssl req -new -newkey rsa:2048 -nodes -keyout "$n.key" -out "$n.csr" -subj "$SUJETO/CN=$cn" 2>/dev/null
  printf '%b' "$ext" > "$n.ext"
  serie=$((serie + 1))
  openssl x509 -req -in "$n.csr" -CA ca.pem -CAkey ca.key -set_serial "$serie" -days 1095 -sha256 \
    -extfile "$n.ext" -out "$n.pem" 2>/dev/null
  openssl pkcs8 -topk8 -nocrypt -in "$n.key" -outform DER -out "$n.key.der"
  openssl rsa -in "$n.key" -pubout -outform DER -out "$n.pub.der" 2>/dev/null
  openssl x509 -in "$n.pem" -outform DER -out "$n.der"
  rm -f "$n.csr" "$n.ext"
}

emita autenticacion "ANA PEREZ MORA (AUTENTICACION)" \
  "basicConstraints=CA:FALSE\nkeyUsage=critical,digitalSignature,keyEncipherment\nextendedKeyUsage=clientAuth\n"
emita firma "ANA PEREZ MORA (FIRMA)" \
  "basicConstraints=CA:FALSE\nkeyUsage=critical,nonRepudiation\ncertificatePolicies=2.16.188.1.1.1.1.2\n"

softhsm2-util --init-token --free --label "$ETIQUETA" --pin "$PIN" --so-pin "$SO_PIN" >/dev/null

# guarde <nombre> <id> <label>: certificate, private key and public key under one id and label.
guarde() {
  local n=$1 id=$2 label=$3
  for t in cert:"$n.der" privkey:"$n.key.der" pubkey:"$n.pub.der"; do
    pkcs11-tool --module "$MODULO" --token-label "$ETIQUETA" --login --pin "$PIN" \
      --write-object "${t#*:}" --type "${t%%:*}" --id "$id" --label "$label" >/dev/null
  done
}
guarde autenticacion 01 AUTENTICACION
guarde firma 02 FIRMA
rm -f ./*.der autenticacion.key firma.key

# Mono's current-user Root store, so X509Chain builds to the test CA.
if command -v certmgr >/dev/null; then
  openssl x509 -in ca.pem -outform DER -out ca.cer
  certmgr -add -c Trust ca.cer </dev/null >/dev/null 2>&1 || true
  rm -f ca.cer
fi

echo "tarjeta: token $ETIQUETA creado en $DIR"
