// Counts down in #txt_timer from "mm:ss" or "hh:mm:ss" to zero: at once when bStart is true,
// otherwise from startTimer().
var timerLeft = 0, timerId = null;
function showTimer() {
  function pad(n) { return (n < 10 ? '0' : '') + n; }
  var h = Math.floor(timerLeft / 3600), m = Math.floor(timerLeft / 60) % 60, s = timerLeft % 60;
  document.getElementById('txt_timer').innerText = (h > 0 ? h + ':' + pad(m) : pad(m)) + ':' + pad(s);
}
function startTimer() {
  if (timerId) return;
  timerId = setInterval(function () {
    if (timerLeft > 0) timerLeft--;
    showTimer();
    if (timerLeft == 0) { clearInterval(timerId); timerId = null; }
  }, 1000);
}
function initTimer(sStart, bStart) {
  timerLeft = 0;
  sStart.split(':').forEach(function (p) { timerLeft = timerLeft * 60 + Number(p); });
  showTimer();
  if (bStart) startTimer();
}
