#!/bin/bash
# Job test: converts a valid and a broken SVG as a user would.
cd "$(dirname "$0")"; d=$(mktemp -d); mkdir $d/in
echo '<svg xmlns="http://www.w3.org/2000/svg" viewBox="0 0 1 1"><rect width="1" height="1" fill="red"/></svg>' >$d/in/red.svg
echo '<svg' >$d/in/bad.svg
# prints width, height and top-left RGB of a PNG
png() { python3 -c 'import sys,zlib;d=open(sys.argv[1],"rb").read();i=d.index(b"IDAT");b=int.from_bytes
print(b(d[16:20]),b(d[20:24]),zlib.decompressobj().decompress(d[i+4:i+4+b(d[i-4:i])])[1:4].hex())' $1; }
out=$(dotnet run -- $d/in $d/out 48); echo "$out"
if grep -q '^SKIP bad: ' <<<"$out" && grep -qx 'Done: 1 converted, 1 skipped.' <<<"$out" &&
  [ "$(png $d/out/red.png)" = "48 48 ff0000" ] && dotnet run -- $d/in $d/o32 >/dev/null &&
  [ "$(png $d/o32/red.png)" = "32 32 ff0000" ]; then echo "1 passed, 0 failed"
else echo "0 passed, 1 failed"; exit 1; fi
