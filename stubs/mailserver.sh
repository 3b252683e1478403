#!/usr/bin/env bash
# Stand-in for the mail server that 002_dotnetmailchecker checks: Debian's dovecot with a config of
# its own, plain text IMAP and POP3 on 127.0.0.1, one user from a passwd-file, maildir in a
# temporary folder. Start: bash stubs/mailserver.sh; stop: bash stubs/mailserver.sh stop.
# Settings for the program: server 127.0.0.1, IMAP port 10143 or POP port 10110, user "user",
# password "password".
set -euo pipefail
DIR=${MAILSERVER_DIR:-/tmp/dotnetmailchecker-mail}
if [ "${1:-}" = stop ]; then
    exec doveadm -c "$DIR/dovecot.conf" stop
fi
mkdir -p "$DIR/run" "$DIR/home"
chown mail:mail "$DIR/home"
echo "user:{PLAIN}password::::::" > "$DIR/passwd"
cat > "$DIR/dovecot.conf" <<CONF
protocols = imap pop3
listen = 127.0.0.1
base_dir = $DIR/run
log_path = $DIR/dovecot.log
ssl = no
auth_failure_delay = 0
disable_plaintext_auth = no
first_valid_uid = 1
mail_location = maildir:~/Maildir
passdb {
  driver = passwd-file
  args = $DIR/passwd
}
userdb {
  driver = passwd-file
  args = $DIR/passwd
  default_fields = uid=mail gid=mail home=$DIR/home/%u
}
service imap-login {
  inet_listener imap {
    port = 10143
  }
  inet_listener imaps {
    port = 0
  }
}
service pop3-login {
  inet_listener pop3 {
    port = 10110
  }
  inet_listener pop3s {
    port = 0
  }
}
CONF
doveadm -c "$DIR/dovecot.conf" stop 2>/dev/null || true
dovecot -c "$DIR/dovecot.conf"
