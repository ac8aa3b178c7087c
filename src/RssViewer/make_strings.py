#!/usr/bin/env python3
# Writes strings.bin, the string table that StringDecoder.DecryptString reads from the embedded resource:
# the inverse of DecryptString and StreamCipher.Decrypt. Run it from any folder after changing STRINGS.
import os, struct

STRINGS = {
    198535147: "SymbolsList",
    198535165: "List",
    198535112: "TickerStruct",
    198535131: "RssViewer.Properties.Resources",
}

def encrypt(key, plain):
    key_byte = key[1]
    previous = ((len(plain) + 11) ^ (key_byte + 7)) & 0xFF
    state = ((key[0] | (key[2] << 8)) + (previous << 3)) & 0xFFFFFFFF
    random_bits = 0
    out = bytearray()
    for k, p in enumerate(plain):
        if k % 2 == 0:
            state = (state * 214013 + 2531011) & 0xFFFFFFFF
            random_bits = state >> 16
        cipher_byte = p ^ key_byte ^ ((previous + 3) & 0xFF) ^ (random_bits & 0xFF)
        random_bits >>= 8
        out.append(cipher_byte)
        previous = cipher_byte
    return bytes(out)

table = bytearray(struct.pack("<hh", 0 ^ -25623, 3 ^ -32339))
for id, text in sorted(STRINGS.items(), key=lambda item: item[0] ^ 198533864):
    position = id ^ 198533864
    key = struct.pack("<i", id)[:3]
    plain = text.encode("latin-1")
    table += bytes(position - len(table))
    table += key + struct.pack("<I", (len(plain) | 0x80000000) ^ position ^ 413500278) + encrypt(key, plain)

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "strings.bin"), "wb") as f:
    f.write(table)
