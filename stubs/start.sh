#!/bin/sh
# Start script for this machine: creates the Run key in Mono's registry where it is missing,
# points the Service Control Manager stand-in at stubs/services.txt, and runs the built program
# with Mono on the current display. Start it as root, as one starts it as administrator on Windows.
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows/currentversion/run"
SERVICES_FILE="${SERVICES_FILE:-$here/services.txt}" exec mono "$here/../src/bin/Debug/net48/Strartup_Add.exe" "$@"
