#!/usr/bin/env bash
# Stand-in for the radio, the meter on the serial line, which this machine does not have.
# It opens a pseudo-terminal with socat, linked at LINK (a /dev/ttyUSB* name, so that
# SerialPort.GetPortNames lists it), and answers every chunk it reads with the prefix entry and a
# level entry of kind 0, "02D00;02C90<level>;", taking the levels given in turn. With no levels it
# reads and never answers, so a link test times out.
# Usage: radio.sh LINK [LEVEL ...]
if [ "$1" = --answer ]; then
	shift
	levels=($*)
	if [ ${#levels[@]} -eq 0 ]; then
		exec cat > /dev/null
	fi
	count=0
	while IFS= read -r -n 1 -d '' _; do
		# The rest of the chunk is already there: read it without waiting for more.
		IFS= read -r -t 0.001 -d '' _
		printf '02D00;02C90%s;' "${levels[count % ${#levels[@]}]}"
		count=$((count + 1))
	done
	exit 0
fi
link=$1
shift
exec socat PTY,link="$link",raw,echo=0,ignoreeof EXEC:"bash $0 --answer $*"
