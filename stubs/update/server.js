// Stand-in for the maker's update server: answers "?product=ID&platform=X86|X64" with the latest
// version, download address and size for that product and platform from versions.json (read
// anew on each request, so editing it shows "update available" or "up to date").
// Usage: node server.js PORT
'use strict';
const fs = require('fs');
const path = require('path');
require('http').createServer((req, res) => {
  const query = new URL(req.url, 'http://localhost').searchParams;
  const versions = JSON.parse(fs.readFileSync(path.join(__dirname, 'versions.json'), 'utf8'));
  const latest = (versions[query.get('product')] || {})[query.get('platform')];
  if (!latest) {
    res.writeHead(404, { 'Content-Type': 'text/plain' });
    return res.end('Unknown product or platform.\n');
  }
  const escape = (text) => String(text).replace(/&/g, '&amp;').replace(/"/g, '&quot;').replace(/</g, '&lt;');
  res.writeHead(200, { 'Content-Type': 'text/xml' });
  res.end(`<VersionDetails Version="${escape(latest.version)}" DownloadUrl="${escape(latest.downloadUrl)}" DownloadSizeBytes="${latest.downloadSizeBytes}"/>\n`);
}).listen(Number(process.argv[2]), '127.0.0.1');
