#!/usr/bin/env bash
# Stand-in (suplente) for another organisation's servers: builds the stand-in server, starts it in the background
# on http://127.0.0.1:${PUERTO:-5080}/ (log: ${REGISTRO_SUPLENTE:-/tmp/servidor-suplente.log}) and waits until it answers.
# Its process id goes to /tmp/servidor-suplente.pid; a server already answering on that port is left running.
set -euo pipefail
cd "$(dirname "$0")"
puerto="${PUERTO:-5080}"
registro="${REGISTRO_SUPLENTE:-/tmp/servidor-suplente.log}"
ruta="/wcfv2/Evvelin.Firma.Fva.Cliente.Consultas.Gaudi.Servicios/ElServicioEstaDisponible"
# True when the server answers 200 (plain bash, no curl on a bare machine).
responde() {
  { exec 3<>"/dev/tcp/127.0.0.1/${puerto}"; } 2>/dev/null || return 1
  printf 'GET %s HTTP/1.0\r\nHost: 127.0.0.1\r\n\r\n' "$ruta" >&3
  local linea; IFS= read -r -t 5 linea <&3 || true
  exec 3<&-
  [[ "$linea" == *" 200 "* ]]
}
if responde; then
  echo "El servidor suplente ya responde en el puerto ${puerto}."
  exit 0
fi
dotnet build -nologo -v q -c Release -o bin/suplente Servidor.csproj >/tmp/servidor-suplente-build.log 2>&1 \
  || { cat /tmp/servidor-suplente-build.log; exit 1; }
PUERTO="$puerto" nohup dotnet bin/suplente/ServidorSuplente.dll >"$registro" 2>&1 &
echo $! >/tmp/servidor-suplente.pid
for _ in $(seq 1 60); do
  if responde; then
    echo "Servidor suplente listo en http://127.0.0.1:${puerto}/ (pid $(cat /tmp/servidor-suplente.pid), registro ${registro})."
    exit 0
  fi
  sleep 0.5
done
echo "El servidor suplente no respondió; registro:" >&2
cat "$registro" >&2
exit 1
