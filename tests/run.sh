#!/usr/bin/env bash
# Builds the program with dotnet and checks its jobs under Mono: the copy that --verificar leaves,
# and the message box and exit code 1 of a failed run.
set -u
cd "$(dirname "$0")/.."
dotnet build -nologo -v q || exit 1
exe=bin/Debug/net48/ExploradorDeSolidos.exe
pasaron=0 fallaron=0

caso() {
  if "$1"; then pasaron=$((pasaron + 1)); else fallaron=$((fallaron + 1)); echo "FAILED: $1"; fi
}

# Two runs leave two folders named by 32 hex digits, each with an exact copy of the page.
verificar_copia() {
  local temporal copias c
  temporal=$(mktemp -d)
  TMPDIR=$temporal mono $exe --verificar && TMPDIR=$temporal mono $exe --verificar || return 1
  copias=("$temporal"/De-aula-en-aula/Explorador-de-Solidos/*/"Explorador de Sólidos Geométricos.html")
  [ ${#copias[@]} = 2 ] || return 1
  for c in "${copias[@]}"; do
    [[ $(basename "$(dirname "$c")") =~ ^[0-9a-f]{32}$ ]] && cmp -s "$c" src/recurso.html || return 1
  done
}

# A temp folder that is a regular file makes the copy fail: the message box shows, Return closes it.
mensaje_de_fallo() {
  local archivo
  archivo=$(mktemp)
  xvfb-run -a bash -c "TMPDIR=$archivo timeout 60 mono $exe & p=\$!
    timeout 60 xdotool search --sync --name 'De aula en aula' key --window %1 Return || exit 9
    wait \$p"
  [ $? = 1 ]
}

caso verificar_copia
caso mensaje_de_fallo
echo "$pasaron passed, $fallaron failed"
[ $fallaron = 0 ]
