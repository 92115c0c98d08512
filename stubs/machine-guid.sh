#!/bin/sh
# Windows always has HKLM\SOFTWARE\Microsoft\Cryptography\MachineGuid; Mono's registry (in
# $MONO_REGISTRY_PATH) does not. This writes it once, from this machine's /etc/machine-id.
key=$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/cryptography
[ -f "$key/values.xml" ] && exit 0
mkdir -p "$key"
guid=$(sed 's/^\(.\{8\}\)\(.\{4\}\)\(.\{4\}\)\(.\{4\}\)/\1-\2-\3-\4-/' /etc/machine-id)
printf '<values>\n<value name="MachineGuid"\ntype="string">%s</value>\n</values>\n' "$guid" > "$key/values.xml"
