#!/bin/sh
# Stand-in for a serial device: a socat pty pair. NAME in the working directory is the port the
# program opens (Setup: port NAME, such as COM1); NAME.peer is the other end, the "device".
# Usage: stubs/serial-device.sh NAME   (runs until it is stopped)
name=${1:?usage: $0 NAME}
exec socat pty,raw,echo=0,link="$name" pty,raw,echo=0,link="$name.peer"
