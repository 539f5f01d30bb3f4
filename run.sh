#!/usr/bin/env bash
# Builds the program and the two small C stand-ins in stubs/, then:
#   bash run.sh test              builds and runs all tests under Xvfb, with a scratch HOME
#   bash run.sh start [LEVEL ...] starts the program with the radio stand-in at /dev/ttyUSB0
#                                 answering the levels given (under Xvfb when there is no display)
set -e
cd "$(dirname "$0")"
mkdir -p build
gcc -shared -fPIC -o build/libptyshim.so stubs/ptyshim.c -ldl
gcc -shared -fPIC -o build/libuser32.so stubs/user32.c
export LD_LIBRARY_PATH="$PWD/build${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
shim="LD_PRELOAD=$PWD/build/libptyshim.so"
case "$1" in
test)
	dotnet build tests/SignalMeter.Tests -c Release -nologo -v q
	runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
	# The registry lives under $HOME/.mono/registry under Mono: tests keep theirs in a scratch HOME.
	HOME=$(mktemp -d) xvfb-run -a env "$shim" mono "$runner" tests/SignalMeter.Tests/bin/Release/net48/SignalMeter.Tests.dll
	;;
start)
	dotnet build src -c Release -nologo -v q
	bash stubs/radio.sh /dev/ttyUSB0 "${@:2}" &
	radio=$!
	trap 'kill $radio' EXIT
	sleep 1
	if [ -n "$DISPLAY" ]; then
		env "$shim" mono src/bin/Release/net48/SignalMeter.exe
	else
		xvfb-run -a env "$shim" mono src/bin/Release/net48/SignalMeter.exe
	fi
	;;
*)
	echo "usage: bash run.sh test | bash run.sh start [LEVEL ...]" >&2
	exit 2
	;;
esac
