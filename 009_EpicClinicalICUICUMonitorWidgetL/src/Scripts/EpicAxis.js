// Joins the vendor's camera page to the monitor: the messages the monitor posts go to AxisImplementation.
(function (global) {
    'use strict';
    global.EpicMonitorWebView.GetInstance().addMessageHandler(function (message) {
        global.AxisImplementation.GetInstance().handleMessage(message);
    });
})(window);
