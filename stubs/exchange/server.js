// Stand-in for the Exchange server and its Active Directory, which this machine lacks.
// SMTP: accepts RCPT for addresses of the directory (550 5.1.1 for unknown ones in its domains,
// 550 5.7.1 for recipients that accept only authenticated senders), relays outside addresses
// only with --allow-relay (else 550 5.7.1 Unable to relay), and stores each accepted message
// unchanged in <store>/<recipient address>/.
// LDAP: answers searches for users, groups and public folders from the same data file.
// Usage: node server.js --data directory.json --store DIR --smtp PORT [--ldap PORT] [--allow-relay]
'use strict';
const fs = require('fs');
const path = require('path');
const { SMTPServer } = require('smtp-server');
const ldap = require('ldapjs');

const args = {};
for (let i = 2; i < process.argv.length; i++) {
  const name = process.argv[i].replace(/^--/, '');
  args[name] = process.argv[i + 1] && !process.argv[i + 1].startsWith('--') ? process.argv[++i] : true;
}

// The directory is read again whenever its file changes.
let directory, directoryTime = 0;
function load() {
  const time = fs.statSync(args.data).mtimeMs;
  if (time !== directoryTime) {
    const data = JSON.parse(fs.readFileSync(args.data, 'utf8'));
    data.entries = data.recipients.slice();
    for (const bulk of data.bulk || []) {
      for (let n = 1; n <= bulk.count; n++) {
        const nick = `${bulk.nickname}${n}`;
        data.entries.push({ type: 'user', displayName: `${bulk.displayName} ${n}`, mailNickname: nick, mail: `${nick}@${data.domains[0]}` });
      }
    }
    for (const entry of data.entries) {
      entry.addresses = [entry.mail].concat((entry.proxyAddresses || []).map((p) => p.replace(/^smtp:/i, ''))).map((a) => a.toLowerCase());
    }
    directory = data;
    directoryTime = time;
  }
  return directory;
}

function smtpError(message) {
  const error = new Error(message);
  error.responseCode = 550;
  return error;
}

const smtp = new SMTPServer({
  authOptional: true,
  disabledCommands: ['AUTH', 'STARTTLS'],
  logger: false,
  onRcptTo(address, session, callback) {
    const email = address.address.toLowerCase();
    const data = load();
    const entry = data.entries.find((e) => e.addresses.includes(email));
    if (entry) {
      return callback(entry.authenticatedOnly ? smtpError('5.7.1 Client does not have permissions to send to this recipient') : null);
    }
    if (data.domains.includes(email.split('@')[1])) return callback(smtpError('5.1.1 User unknown'));
    return callback(args['allow-relay'] ? null : smtpError('5.7.1 Unable to relay'));
  },
  onData(stream, session, callback) {
    const chunks = [];
    stream.on('data', (chunk) => chunks.push(chunk));
    stream.on('end', () => {
      const message = Buffer.concat(chunks);
      for (const rcpt of session.envelope.rcptTo) {
        const folder = path.join(args.store, rcpt.address.toLowerCase());
        fs.mkdirSync(folder, { recursive: true });
        fs.writeFileSync(path.join(folder, `${Date.now()}-${process.hrtime.bigint()}.eml`), message);
      }
      callback();
    });
  },
});
smtp.on('error', (error) => console.error('smtp:', error.message));
smtp.listen(Number(args.smtp), '127.0.0.1');

if (args.ldap) {
  const server = ldap.createServer();
  const baseDN = load().domains[0].split('.').map((p) => `dc=${p}`).join(',');
  server.bind('', (req, res, next) => { res.end(); return next(); });
  server.search('', (req, res, next) => {
    // Matching is case-insensitive, as in Active Directory.
    const filter = ldap.parseFilter(req.filter.toString().toLowerCase());
    // ldapjs compares the asked-for attribute names in lower case with the entry's.
    res.attributes = res.attributes.map((a) => a.toLowerCase());
    let sent = 0;
    for (const entry of load().entries) {
      const objectClass = entry.type === 'publicFolder' ? ['top', 'publicFolder'] : ['top', entry.type === 'group' ? 'group' : 'user'];
      const attributes = { objectClass, cn: entry.displayName, displayName: entry.displayName, mail: entry.mail,
        mailNickname: entry.mailNickname, proxyAddresses: entry.proxyAddresses || [`SMTP:${entry.mail}`] };
      const lower = {};
      for (const [key, value] of Object.entries(attributes)) {
        lower[key.toLowerCase()] = Array.isArray(value) ? value.map((v) => String(v).toLowerCase()) : String(value).toLowerCase();
      }
      if (filter.matches(lower, false)) {
        if (req.sizeLimit && sent === req.sizeLimit) return next(new ldap.SizeLimitExceededError());
        res.send({ dn: `cn=${entry.mailNickname},${baseDN}`, attributes });
        sent++;
      }
    }
    res.end();
    return next();
  });
  server.listen(Number(args.ldap), '127.0.0.1');
}

// A request ldapjs cannot parse must not end the stand-in.
process.on('uncaughtException', (error) => console.error('stand-in:', error.message));
