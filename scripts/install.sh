#!/bin/bash
# Does what the installer did: builds the parts (Release), lays them out under the install folder that
# the GUI names (ProgramFilesX86 + "\ESET\ESET PSA Plug-in"; ProgramFilesX86 is "" under Mono), and
# writes the installer's registry values and the stand-ins' settings. Starts nothing; safe to re-run.
set -e
repo=$(cd "$(dirname "$0")/.." && pwd)
INST="/ESET/ESET PSA Plug-in"
ESTATS_PORT=${ESTATS_PORT:-8787}
AUTOTASK_DATA=${AUTOTASK_DATA:-$(ls "$repo"/stubs/Autotask/data/autotask.* | head -1)}

for p in EPPeset/EPPeset SelreNex/SelreNex EPPkrn/EPPkrn EPPgui/EPPgui; do
    dotnet build "$repo/$p.csproj" -c Release --nologo -v q -clp:NoSummary
done

mkdir -p "$INST/ESET6.3" "$INST/ESET5.3"
# the ERA helper takes its version from its own file name: one build, two names
cp -r "$repo"/EPPeset/bin/Release/. "$INST/ESET6.3/"
cp -r "$repo"/EPPeset/bin/Release/. "$INST/ESET5.3/"
for f in EPPeset6.3.exe EPPeset6.3.exe.config EPPeset6.3.pdb; do
    [ -e "$INST/ESET5.3/$f" ] && mv -f "$INST/ESET5.3/$f" "$INST/ESET5.3/${f/6.3/5.3}"
done
for p in SelreNex EPPkrn EPPgui; do
    cp -r "$repo/$p/bin/Release/." "$INST/"
done
# the Autotask stand-in writes to its data file: it works on a copy
cp "$AUTOTASK_DATA" "$INST/"

# registry values (Util's own setter, which closes the key so other processes see them)
csharp -r:"$INST/EPPutilCore.dll" -e "
EPPutilCore.Util.setToReg(\"PSA\", \"Autotask\");
EPPutilCore.Util.setToReg(\"InstallDir\", \"$INST\");
EPPutilCore.Util.setToReg(\"FreshInstall\", \"TRUE\");
EPPutilCore.Util.setToReg(\"EraApiWrapper DataDir\", \"$repo/stubs/EraApiWrapper/data\");
EPPutilCore.Util.setToReg(\"Autotask DataFile\", \"$INST/$(basename "$AUTOTASK_DATA")\");
EPPutilCore.Util.setToReg(\"EStats URL\", \"http://127.0.0.1:$ESTATS_PORT/plugin_statistics/\");"
echo "installed in $INST"
