#!/usr/bin/env python3
"""Stand-in for the sign-in service (not rebuilt): prints a bearer token for the account service.

The token is an HS256 JWT signed with Jwt:Key from MinoLor.Account.Api/appsettings.json, the key
the service validates. Usage: python3 stubs/signin.py [user name] [lifetime in minutes]
"""
import base64, hashlib, hmac, json, os, sys, time

settings = os.path.join(os.path.dirname(__file__), '..', 'MinoLor.Account.Api', 'appsettings.json')
key = json.load(open(settings, encoding='utf-8'))['Jwt']['Key'].encode()
user = sys.argv[1] if len(sys.argv) > 1 else 'admin'
lifetime = int(sys.argv[2]) if len(sys.argv) > 2 else 60


def part(data):
    return base64.urlsafe_b64encode(json.dumps(data).encode()).rstrip(b'=').decode()


now = int(time.time())
unsigned = part({'alg': 'HS256', 'typ': 'JWT'}) + '.' + part({'sub': user, 'name': user, 'iat': now, 'nbf': now, 'exp': now + 60 * lifetime})
signature = hmac.new(key, unsigned.encode(), hashlib.sha256).digest()
print(unsigned + '.' + base64.urlsafe_b64encode(signature).rstrip(b'=').decode())
