#!/bin/bash
# Mail server for tests and tries: Debian's dovecot (a real POP3/IMAP server) with a private config, plain text
# (no TLS) on 127.0.0.1. One passwd-file user; its mailbox is a maildir that tests fill by writing files into new/.
#   bash stubs/Mail/run.sh up|down
# Settings (environment): MAIL_DIR (default /tmp/maildovecot), MAIL_POP3_PORT (110), MAIL_IMAP_PORT (143),
# MAIL_USER (dochazka), MAIL_PASSWORD (Heslo.123). The mailbox of MAIL_USER: $MAIL_DIR/mail/$MAIL_USER (maildir).
dir=${MAIL_DIR:-/tmp/maildovecot}
pop3=${MAIL_POP3_PORT:-110}; imap=${MAIL_IMAP_PORT:-143}
user=${MAIL_USER:-dochazka}; pass=${MAIL_PASSWORD:-Heslo.123}
case "$1" in
up)
  [ -f "$dir/run/master.pid" ] && kill -0 "$(cat "$dir/run/master.pid")" 2>/dev/null && exit 0
  # a new start begins with an empty mailbox: the tests fill it
  rm -rf "$dir/mail"
  mkdir -p "$dir/run" "$dir/state" "$dir/mail/$user"/{new,cur,tmp}
  me=$(id -un); uid=$(id -u); gid=$(id -g)
  # dovecot won't run mail as root: as root the mailbox belongs to the user "mail"
  [ "$uid" = 0 ] && { uid=$(id -u mail); gid=$(id -g mail); }
  echo "$user:{PLAIN}$pass:$uid:$gid::$dir/mail/$user" > "$dir/passwd"
  cat > "$dir/dovecot.conf" <<CONF
base_dir = $dir/run
state_dir = $dir/state
log_path = $dir/dovecot.log
protocols = pop3 imap
listen = 127.0.0.1
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
# tests log in wrongly on purpose: no growing delay for this machine
login_trusted_networks = 127.0.0.0/8
auth_failure_delay = 0
first_valid_uid = 1
default_login_user = $( [ "$me" = root ] && echo dovenull || echo "$me" )
default_internal_user = $( [ "$me" = root ] && echo dovecot || echo "$me" )
mail_location = maildir:$dir/mail/%u
pop3_uidl_format = %08Xu%08Xv
passdb {
  driver = passwd-file
  args = scheme=PLAIN username_format=%u $dir/passwd
}
userdb {
  driver = passwd-file
  args = username_format=%u $dir/passwd
}
namespace inbox {
  inbox = yes
  mailbox Trash {
    special_use = \Trash
    auto = create
  }
}
service anvil {
  unix_listener anvil-auth-penalty {
    mode = 0
  }
}
service imap-login {
  inet_listener imap {
    port = $imap
  }
  inet_listener imaps {
    port = 0
  }
}
service pop3-login {
  inet_listener pop3 {
    port = $pop3
  }
  inet_listener pop3s {
    port = 0
  }
}
CONF
  chmod 755 "$dir" "$dir/mail"; chown -R "$uid:$gid" "$dir/mail"
  dovecot -c "$dir/dovecot.conf" </dev/null >/dev/null 2>&1 || { cat "$dir/dovecot.log" 2>/dev/null; exit 1; }
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$pop3) 2>/dev/null && break; sleep 0.1; done ;;
down)
  [ -f "$dir/dovecot.conf" ] && dovecot -c "$dir/dovecot.conf" stop 2>/dev/null
  true ;;
esac
