#!/usr/bin/env bash
# Stand-in bench, not part of the program: runs a command in a private mount namespace whose /dev
# holds only the basic nodes and the bench's serial ports (never the machine's own console port),
# with the pty preload library and the French culture. With -d, the two device stand-ins
# (stubs/Bench) run beside the command, logging to bench.log.
# Usage: stubs/bench.sh [-d] command [args...]
set -e
here=$(cd "$(dirname "$0")" && pwd)
if [ -z "$BENCH_INSIDE" ]; then
    mkdir -p "$here/bin"
    gcc -shared -fPIC -O2 -o "$here/bin/ptyserial.so" "$here/ptyserial.c" -ldl
    BENCH_INSIDE=1 exec unshare -m --propagation private "$0" "$@"
fi
unset BENCH_INSIDE

old=$(mktemp -d)
mount --rbind /dev "$old"
mount -t tmpfs bench-dev /dev
for node in null zero full random urandom tty; do
    touch "/dev/$node"
    mount --bind "$old/$node" "/dev/$node"
done
mkdir /dev/pts /dev/shm
mount --rbind "$old/pts" /dev/pts
mount --rbind "$old/shm" /dev/shm
ln -s pts/ptmx /dev/ptmx
ln -s /proc/self/fd /dev/fd
ln -s /proc/self/fd/0 /dev/stdin
ln -s /proc/self/fd/1 /dev/stdout
ln -s /proc/self/fd/2 /dev/stderr
umount -l "$old"
rmdir "$old"

export LD_PRELOAD="$here/bin/ptyserial.so" LANG=fr_FR.UTF-8
if [ "$1" = "-d" ]; then
    shift
    exec 3> >(exec mono "$here/Bench/bin/Debug/net48/Bench.exe" > bench.log)
    for i in $(seq 100); do
        [ -e /dev/ttyUSB1 ] && break
        sleep 0.1
    done
fi
"$@"
