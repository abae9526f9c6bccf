#!/bin/sh
# Stand-in for ADAM: OpenLDAP's slapd serves partition $1 as a new ADAM instance on ldap://localhost:$2.
set -e
d=/tmp/adam$2
rm -rf $d; mkdir -p $d
cat > $d/slapd.conf <<E
include /etc/ldap/schema/core.schema
attributetype ( 1.2.840.113556.1.4.656 NAME 'userPrincipalName' SUP name )
objectclass ( 1.2.840.113556.1.5.9 NAME 'user' MAY ( cn $ userPrincipalName $ mail $ userPassword ) )
objectclass ( 1.2.840.113556.1.5.8 NAME 'group' MAY ( cn $ member ) )
allow update_anon
pidfile $d/pid
database ldif
suffix $1
directory $d
access to * by * write
E
slapadd -f $d/slapd.conf <<E
dn: $1
objectClass: organization

dn: CN=Roles,$1
objectClass: organizationalRole

dn: CN=Administrators,CN=Roles,$1
objectClass: group
E
slapd -f $d/slapd.conf -h ldap://localhost:$2/
