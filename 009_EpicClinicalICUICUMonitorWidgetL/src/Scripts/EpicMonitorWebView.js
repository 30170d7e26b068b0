// The monitor's bridge in every document of its web view (ECALWebView registers it first): carries the integration
// messages between the page and the monitor over window.chrome.webview, and keeps whether local video is available.
(function (global) {
    'use strict';

    var instance = null;

    function EpicMonitorWebView() {
        var self = this;
        this._handlers = [];
        this._isLocalVideoAvailable = false;
        if (global.chrome && global.chrome.webview) {
            global.chrome.webview.addEventListener('message', function (event) {
                self._receive(event.data);
            });
        }
    }

    EpicMonitorWebView.GetInstance = function () {
        if (instance === null) {
            instance = new EpicMonitorWebView();
        }
        return instance;
    };

    // A handler gets each message the monitor posts, as an object.
    EpicMonitorWebView.prototype.addMessageHandler = function (handler) {
        this._handlers.push(handler);
    };

    // Sends a message object to the monitor as a JSON string.
    EpicMonitorWebView.prototype.postMessage = function (message) {
        if (global.chrome && global.chrome.webview) {
            global.chrome.webview.postMessage(JSON.stringify(message));
        }
    };

    EpicMonitorWebView.prototype.setIsLocalVideoAvailable = function (isAvailable) {
        this._isLocalVideoAvailable = !!isAvailable;
    };

    EpicMonitorWebView.prototype.isLocalVideoAvailable = function () {
        return this._isLocalVideoAvailable;
    };

    EpicMonitorWebView.prototype._receive = function (data) {
        var message = typeof data === 'string' ? JSON.parse(data) : data;
        for (var i = 0; i < this._handlers.length; i++) {
            this._handlers[i](message);
        }
    };

    global.EpicMonitorWebView = EpicMonitorWebView;
})(window);
