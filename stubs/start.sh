#!/bin/bash
# Starts the program with its stand-ins: a socat pseudo-terminal pair stands for COM 1 and the
# expander stand-in answers on its far end. Lines typed here go out from the stand-in verbatim
# (for example %12 03 03% or %11 1%). Usage: stubs/start.sh [state file]
set -e
cd "$(dirname "$0")/.."
state=$(realpath "${1:-stubs/ExpanderStandIn/sample.txt}")
dotnet build -v q -nologo SASProducts.slnx >/dev/null
export TRANSPORT_COM_DIR=$(mktemp -d)
socat pty,raw,echo=0,link=$TRANSPORT_COM_DIR/COM1 pty,raw,echo=0,link=$TRANSPORT_COM_DIR/expander &
while [ ! -e $TRANSPORT_COM_DIR/expander ]; do sleep 0.1; done
(cd src/bin/Debug/net48 && exec mono SASProductsGUI.exe) &
gui=$!
exec 3<&0
mono stubs/ExpanderStandIn/bin/Debug/net48/ExpanderStandIn.exe $TRANSPORT_COM_DIR/expander "$state" <&3 &
wait $gui || true
kill %1 %3 2>/dev/null || true
