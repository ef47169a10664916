// Stand-in for the maker's web viewer, which is not available here. It has only what the page
// templates call: SpotViewer.create(elementId, settings) gives a rotator whose settings can also be
// set one by one, and run() loads the viewer config (settings.configFileURL) and shows the frames
// its images node lists. Dragging (mouse or touch) turns the frames, up and down changes the row;
// with spinOnPageScroll (setting or config) the page scroll turns them. With fullScreenOnly the
// element waits for a click and then fills the window (inBrowserFullScreen) or the screen.
// Skins, hotspots, zoom and tracking are not shown.
var SpotViewer = (function () {
    function Rotator(id, settings) {
        this.element = document.getElementById(id);
        this.settings = settings || {};
    }

    Rotator.prototype.run = function () {
        var self = this, element = this.element, settings = this.settings;
        if (settings.fullScreenOnly && !this.opened) {
            element.style.cursor = 'pointer';
            element.onclick = function () {
                element.onclick = null;
                self.opened = true;
                element.style.cssText += ';position:fixed;left:0;top:0;width:100%;height:100%;';
                if (!settings.inBrowserFullScreen && element.requestFullscreen)
                    element.requestFullscreen();
                self.run();
            };
            return;
        }
        var request = new XMLHttpRequest();
        request.open('GET', settings.configFileURL);
        request.onload = function () { self.show(request.responseXML); };
        request.send();
    };

    Rotator.prototype.show = function (config) {
        var element = this.element, settings = this.settings;
        // Frame paths are relative to the config file.
        var base = settings.configFileURL.substring(0, settings.configFileURL.lastIndexOf('/') + 1);
        var nodes = config.getElementsByTagName('images')[0].getElementsByTagName('image');
        var frames = [];
        for (var i = 0; i < nodes.length; i++) {
            frames.push(base + nodes[i].getAttribute('src'));
            new Image().src = frames[i];
        }
        var rows = parseInt(config.getElementsByTagName('images')[0].getAttribute('rows'), 10) || 1;
        var columns = Math.ceil(frames.length / rows), column = 0, row = 0, start = null;
        var img = document.createElement('img');
        img.style.cssText = 'width:100%;height:100%;object-fit:contain;display:block;';
        img.draggable = false;
        element.innerHTML = '';
        element.appendChild(img);

        function draw() {
            img.src = frames[Math.min(frames.length - 1, row * columns + column)];
        }
        // Every 10 pixels across turn one frame, every 30 pixels up or down change one row.
        function move(x, y) {
            if (!start) return;
            var dx = Math.round((x - start.x) / 10), dy = Math.round((y - start.y) / 30);
            if (!dx && !dy) return;
            column = ((column + dx) % columns + columns) % columns;
            row = Math.max(0, Math.min(rows - 1, row + dy));
            start = { x: start.x + dx * 10, y: start.y + dy * 30 };
            draw();
        }
        element.onmousedown = function (e) { start = { x: e.clientX, y: e.clientY }; e.preventDefault(); };
        window.addEventListener('mousemove', function (e) { move(e.clientX, e.clientY); });
        window.addEventListener('mouseup', function () { start = null; });
        element.ontouchstart = function (e) { start = { x: e.touches[0].clientX, y: e.touches[0].clientY }; };
        element.ontouchmove = function (e) { move(e.touches[0].clientX, e.touches[0].clientY); e.preventDefault(); };
        element.ontouchend = function () { start = null; };
        var rotation = config.getElementsByTagName('rotation')[0];
        if (settings.spinOnPageScroll || (rotation && rotation.getAttribute('spinOnPageScroll') === 'true')) {
            window.addEventListener('scroll', function () {
                column = Math.floor(window.pageYOffset / 10) % columns;
                draw();
            });
        }
        draw();
    };

    return {
        create: function (id, settings) { return new Rotator(id, settings); }
    };
})();
