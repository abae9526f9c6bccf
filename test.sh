set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y mono-complete slapd ldap-utils
dotnet build
sh stubs/adam.sh O=Test 50390
trap 'kill $(cat /tmp/adam50390/pid)' EXIT
mono bin/Debug/net48/AdamInstanceConfigurator.exe /O=Test /50390 /Pa/ss1
ldapsearch -x -H ldap://localhost:50390 -D CN=admin,OU=Users,O=Test -w Pa/ss1 -b CN=Roles,O=Test |
  grep -i 'member: CN=admin,OU=Users,O=Test'
echo 1 passed, 0 failed
