# Sourced by test.sh and start.sh with the program's folder as $1: builds the kernel32 stand-in
# (stubs/kernel32.c) into it and preloads it into what follows, so that the module tester's
# clock changes move this program's clock only.
gcc -shared -fPIC -O2 -o "$1/libkernel32.so" "$(dirname "${BASH_SOURCE[0]}")/kernel32.c" -ldl
export LD_PRELOAD=$(cd "$1" && pwd)/libkernel32.so
