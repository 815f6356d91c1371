#!/bin/bash
# Stand-in for the Windows registry entries a simulator install, a HOTAS Cougar, a TrackIR and
# CH pedals would leave: writes them straight into Mono's registry files.
# Usage: bash stubs/register.sh INSTALL_DIR [--devices linked|unlinked|none]
# Mono keeps LocalMachine as one folder per key (names lower-cased; Mono never finds upper-case
# folders) with the key's values in values.xml. Env MONO_LM_REGISTRY overrides the location.
set -e
[ -n "$1" ] || { echo "usage: $0 INSTALL_DIR [--devices linked|unlinked|none]" >&2; exit 2; }
INSTALL=$(cd "$1" && pwd)
DEVICES=linked
[ "$2" = "--devices" ] && DEVICES=${3:-linked}
case "$DEVICES" in linked|unlinked|none) ;; *) echo "bad --devices: $DEVICES" >&2; exit 2;; esac
REG=${MONO_LM_REGISTRY:-/etc/mono/registry/LocalMachine}

keydir() { local p=${1//\\//}; echo "$REG/${p,,}"; }
xml() { local s=${1//&/&amp;}; s=${s//</&lt;}; s=${s//>/&gt;}; s=${s//\"/&quot;}; echo "${s//\'/&apos;}"; }

# set_value 'KEY\PATH' NAME string|int VALUE  (keeps the key's other values)
set_value() {
    local dir; dir=$(keydir "$1")
    local name; name=$(xml "$2")
    mkdir -p "$dir"
    local f="$dir/values.xml"
    [ -f "$f" ] || printf '<values>\n</values>\n' > "$f"
    # (passed through the environment: awk -v would eat backslashes)
    START="<value name=\"$name\"" ENTRY="<value name=\"$name\"
type=\"$3\">$(xml "$4")</value>" awk '
        BEGIN { start = ENVIRON["START"]; entry = ENVIRON["ENTRY"] }
        skip { if (index($0, "</value>")) skip = 0; next }
        $0 == start { if (!index($0, "</value>")) skip = 1; next }
        $0 == "</values>" { print entry }
        { print }' "$f" > "$f.tmp"
    mv "$f.tmp" "$f"
}

set_value 'SOFTWARE\Microprose\Falcon\4.0' baseDir string "$INSTALL"
set_value 'SOFTWARE\Microprose\Falcon\4.0' PilotCallName string "Viper"
set_value 'SOFTWARE\Thrustmaster\HOTAS Cougar' Directory string "$INSTALL/Thrustmaster"
set_value 'Software\Microsoft\Windows\CurrentVersion\App Paths\TrackIR.Exe' Path string "$INSTALL/NaturalPoint"

GUID='{4d1e55b2-f16f-11cf-88cb-001111000030}'
ENUM='SYSTEM\CurrentControlSet\Enum\USB'
CLASSES="SYSTEM\\CurrentControlSet\\Control\\DeviceClasses\\$GUID"
# vendor&product   instance: Cougar, TrackIR, CH Pro Pedals
for dev in 'Vid_044f&Pid_0400 6&1a2b3c4&0&1' 'Vid_131d&Pid_0156 6&2b3c4d5&0&2' 'Vid_068e&Pid_00f2 6&3c4d5e6&0&3'; do
    vp=${dev% *}; inst=${dev#* }
    link="##?#USB#$vp#$inst#$GUID"
    if [ "$DEVICES" = none ]; then
        rm -rf "$(keydir "$ENUM\\$vp")" "$(keydir "$CLASSES\\$link")"
        continue
    fi
    set_value "$ENUM\\$vp\\$inst\\Device Parameters" SymbolicName string "\\??\\USB#$vp#$inst#$GUID"
    set_value "$CLASSES\\$link\\#" SymbolicLink string "\\\\?\\USB#$vp#$inst#$GUID"
    set_value "$CLASSES\\$link\\#\\Control" Linked int "$([ "$DEVICES" = linked ] && echo 1 || echo 0)"
done
echo "registry: baseDir=$INSTALL devices=$DEVICES ($REG)"
