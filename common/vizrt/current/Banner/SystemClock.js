// Shows the system clock in #txt_timer, with the seconds when bSeconds is true.
function runSystemClock(bSeconds) {
  function pad(n) { return (n < 10 ? '0' : '') + n; }
  function tick() {
    var d = new Date();
    document.getElementById('txt_timer').innerText = pad(d.getHours()) + ':' + pad(d.getMinutes()) + (bSeconds ? ':' + pad(d.getSeconds()) : '');
  }
  tick();
  setInterval(tick, 1000);
}
