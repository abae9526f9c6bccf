set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y mono-complete slapd ldap-utils
dotnet build
sh stubs/adam.sh O=Te/st 50390
trap 'kill $(cat /tmp/adam50390/pid)' EXIT
mono bin/Debug/net48/AdamInstanceConfigurator.exe /O=Te/st /50390 /Pa/ss1
ldapsearch -x -H ldap://localhost:50390 -D CN=admin,OU=Users,O=Te/st -w Pa/ss1 -b CN=Roles,O=Te/st |
  grep -i 'member: CN=admin,OU=Users,O=Te/st'
echo 1 passed, 0 failed
