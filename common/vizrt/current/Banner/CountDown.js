// Counts down in #txt_timer from "mm:ss" or "hh:mm:ss" to zero, with the seconds when bSeconds
// is true.
function initTimer(sStart, bSeconds) {
  var parts = sStart.split(':').map(Number), left = 0;
  parts.forEach(function (p) { left = left * 60 + p; });
  function pad(n) { return (n < 10 ? '0' : '') + n; }
  function tick() {
    var h = Math.floor(left / 3600), m = Math.floor(left / 60) % 60, s = left % 60;
    document.getElementById('txt_timer').innerText = (h > 0 ? h + ':' : '') + pad(m) + (bSeconds ? ':' + pad(s) : '');
    if (left > 0) left--; else clearInterval(timer);
  }
  var timer = setInterval(tick, 1000);
  tick();
}
