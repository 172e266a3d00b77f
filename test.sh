#!/bin/bash
# Job test: runs the program on a valid and a broken SVG, as a user would.
cd "$(dirname "$0")"; d=$(mktemp -d); mkdir $d/in
echo '<svg xmlns="http://www.w3.org/2000/svg" viewBox="0 0 4 4"><rect width="4" height="4" fill="red"/></svg>' >$d/in/red.svg
echo '<svg' >$d/in/bad.svg
# prints "width height rgb-of-top-left-pixel" of a PNG
png() { python3 -c 'import sys,zlib;d=open(sys.argv[1],"rb").read();i=d.index(b"IDAT");n=int.from_bytes(d[i-4:i],"big")
print(int.from_bytes(d[16:20],"big"),int.from_bytes(d[20:24],"big"),zlib.decompressobj().decompress(d[i+4:i+4+n])[1:4].hex())' $1; }
out=$(dotnet run -- $d/in $d/out 48); echo "$out"
if grep -q '^SKIP bad: ' <<<"$out" && grep -qx 'Done: 1 converted, 1 skipped.' <<<"$out" &&
  [ "$(png $d/out/red.png)" = "48 48 ff0000" ] && dotnet run -- $d/in $d/o32 >/dev/null &&
  [ "$(png $d/o32/red.png)" = "32 32 ff0000" ]; then echo "1 passed, 0 failed"
else echo "0 passed, 1 failed"; exit 1; fi
