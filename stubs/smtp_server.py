#!/usr/bin/python3
"""Local SMTP server for the e-mail jobs (Debian's python3-aiosmtpd), bound to 127.0.0.1.

Two listeners share one maildir (each message a file in DIR/new, with the envelope added as
X-MailFrom / X-RcptTo headers, so Bcc recipients can be seen too):
  --plain-port (2525): plain SMTP, no login, as a default-port SmtpClient uses it.
  --tls-port (587): STARTTLS with --cert/--key, then AUTH LOGIN/PLAIN required (accounts from
                    --user name:password); the login used is added as an X-AuthUser header.
"""
import argparse
import os
import ssl
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult


class MaildirHandler(Mailbox):
    def prepare_message(self, session, envelope):
        message = super().prepare_message(session, envelope)
        if session.auth_data is not None:
            message["X-AuthUser"] = session.auth_data.login.decode()
        return message


def main():
    p = argparse.ArgumentParser()
    p.add_argument("--maildir", required=True)
    p.add_argument("--plain-port", type=int, default=2525)
    p.add_argument("--tls-port", type=int, default=587)
    p.add_argument("--cert", required=True)
    p.add_argument("--key", required=True)
    p.add_argument("--user", action="append", default=[], help="name:password")
    a = p.parse_args()

    accounts = dict(u.split(":", 1) for u in a.user)

    def authenticator(server, session, envelope, mechanism, auth_data):
        ok = accounts.get(auth_data.login.decode()) == auth_data.password.decode()
        return AuthResult(success=ok, handled=False, auth_data=auth_data)

    tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    tls.load_cert_chain(a.cert, a.key)
    # Mono's SmtpClient asks for SslProtocols.Default (TLS 1.0), which OpenSSL 3 refuses by default.
    tls.minimum_version = ssl.TLSVersion.TLSv1
    tls.set_ciphers("DEFAULT:@SECLEVEL=0")

    for sub in ("tmp", "new", "cur"):
        os.makedirs(os.path.join(a.maildir, sub), exist_ok=True)
    handler = MaildirHandler(a.maildir)
    plain = Controller(handler, hostname="127.0.0.1", port=a.plain_port)
    secure = Controller(handler, hostname="127.0.0.1", port=a.tls_port, tls_context=tls,
                        require_starttls=True, authenticator=authenticator, auth_required=True)
    plain.start()
    secure.start()
    print("SMTP on 127.0.0.1:%d (plain) and :%d (STARTTLS+AUTH), maildir %s"
          % (a.plain_port, a.tls_port, a.maildir), flush=True)
    threading.Event().wait()


if __name__ == "__main__":
    main()
